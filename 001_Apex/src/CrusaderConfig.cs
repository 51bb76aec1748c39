/*
 * Drives the crusader map camera: it moves a parent camera rig between serialized poses, shakes
 * the camera and places a focus effect on the current node. Horizontal drags step through the
 * per-level overview poses, throttled by a short cooldown and blocked while a stage is open. Every
 * pose change goes through SetToConfigInSpeed. That method either snaps at once or starts an
 * iTween value tween that calls back into SetConfigUpdate and SetConfigEnd by name. After the map
 * loads, the class waits for the UI to go idle and then plays an opening sequence guarded by a
 * per-device key.
 */
using net.velmevel.proto;
using System;
using System.Collections;
using UnityEngine;
using I2.Loc;

public class CrusaderConfig : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// Seconds after an accepted drag during which further drags are ignored and IsBusy reports
    /// true.
    /// </summary>
    private const float DRAG_CD_LIMIT = 0.3f;
    private const string FX_TOC = "fx_toc_focus";

    public CrusaderLevelConfig toc_total_view;
    public CrusaderLevelConfig[] toc_level_total_view = new CrusaderLevelConfig[0];
    public CrusaderLevelConfig[] toc_levels_config = new CrusaderLevelConfig[0];
    public iTween.EaseType toc_enter_easetype;
    public iTween.EaseType toc_exit_easetype;
    public float toc_enter_speed;
    public float toc_exit_speed;
    public float toc_to_next_speed;
    public Vector3 toc_begin_shake;
    public float toc_begin_shake_time;
    public float toc_begin_shake_sound_delay;
    public Vector3 toc_reward_shake;
    public float toc_reward_shake_time;
    public float toc_reward_shake_sound_delay;
    public float toc_reward_camera_start_delay;

    public float toc_chest_appear_delay = 0.5f;
    public float toc_chest_open_delay = 0.3f;
    public float toc_chest_screen_delay = 1f;

    [HideInInspector]
    public bool inited = false;
    public CrusaderNode[] nodeLists;
    [HideInInspector]
    public int lastLoadStage = -1;

    // camera
    private float m_cameraFadePercent = 0;
    /// <summary>
    /// Target pose, start pose and completion callback of the move in progress, captured by
    /// SetToConfigInSpeed and read by the iTween callbacks.
    /// </summary>
    private CrusaderLevelConfig m_fadeConfig;
    private Vector3 m_fadeFromPos;
    private Quaternion m_fadeFromRot;
    private Action m_fadeEnd;
    // runtime
    private Transform m_trans;
    private GameObject m_parent;
    private bool m_endMoveEndShake = false;

    private IFXInstance m_focusFx;
    private int m_globalViewInd = 0;
    private float m_dragCd = 0;

    #region Monos

    void Awake()
    {
        // Camera tweens move the parent rig, while shakes run locally on this object, so the two
        // offsets add up instead of overwriting each other.
        m_trans = transform.parent;
        m_parent = m_trans.gameObject;
    }


    // Use this for initialization
    void Start()
    {
        DragRecognizer draGr = GetComponent<DragRecognizer>();
        draGr.OnGesture += OnDragFunction;
    }

    public bool IsBusy()
    {
        // For example, a drag accepted at time 10.0 keeps this true until 10.3.
        if (Time.time - m_dragCd < DRAG_CD_LIMIT)
            return true;
        return false;
    }

    private void OnDragFunction(DragGesture gesture)
    {
        // A purely vertical drag is ignored without touching the cooldown.
        if (gesture.DeltaMove.x == 0) return;

        if (IsBusy()) // busy in crusader
        {
            return;
        }

        // check in
        if (CrusaderNode.inLv > 0) // in one stage, cant move;
        {
            return;
        }

        if (gesture.DeltaMove.x > 0) // to previous
        {
            // Dragging right steps back and stops at index 0.
            if (m_globalViewInd <= 0) return;
            -- m_globalViewInd;
        }
        else // to the next
        {
            CrusaderMgr mgr = CrusaderMgr.Instance;
            if (mgr.State == null) return;
            // Forward steps are capped both by the player's reached level and by the last overview
            // pose, so with level 2 and five poses the index stops at 2.
            if (m_globalViewInd >= mgr.State.level) return;

            if (m_globalViewInd >= toc_level_total_view.Length - 1) return;

            ++ m_globalViewInd;
        }

        m_dragCd = Time.time;
        ExitToGlobalConfig(m_globalViewInd, false, null, false);
    }

    private void OnDestroy()
    {
        // Stopping coroutines here cancels pending shake sounds, reward callbacks and the load
        // wait.
        StopAllCoroutines();
        StopFoucs();
    }

    void OnDisable()
    {
        StopAllCoroutines();
        StopFoucs();
    }

    private void StopFoucs()
    {
        if (!GameCore.IsQuiting && m_focusFx != null)
        {
            FXMgr.StopFX(m_focusFx);
        }
    }

    private void StartFocus()
    {
        StopFoucs();


        CrusaderNode node = CrusaderVisualMgr.Instance.GetFocusNode();

        if (node == null)
            return;

        // The effect is not parented to the node, so StopFoucs is the only place in this class
        // that ends it.
        m_focusFx = FXMgr.PlayFX(FX_TOC, node.Top, new Vector3(), new Quaternion()); //not parent , we will destroy all fx
    }


    #endregion

    #region Global Operations

    public void OnMudLoaded()
    {
        StartFocus();
        StartCoroutine(StartMudLoaded());
    }

    IEnumerator StartMudLoaded()
    {
        // Polls once per second until the UI is idle.
        while(!GameUI.IsIdle)
        {
            yield return new WaitForSeconds(1);
        }

        ContextNodeCrusader.OnLoadedFinish();

		// The key combines a fixed name with the device id, so the opening shake and move run only
		// while that key is absent for this device.
		if(!PlayerPrefs.HasKey(StringUtility.Contact("tocSetCamVisual" , MiscUtility.UDID)))
		{
			ShakeCameraForBegin();

			CrusaderVisualMgr.Instance.FromEnderStartToNow();
            
			ContextUI.SwicthScreenWithDefaultSnapshot("CrusaderMap", true, 0);
			
			PlayerPrefs.SetInt(StringUtility.Contact("tocSetCamVisual" , MiscUtility.UDID), 1);
			PlayerPrefs.Save();
		}
    }

    private void SetToConfigInSpeed(CrusaderLevelConfig config, float speed, iTween.EaseType easyType, Action onEnd)
    {
        // Stopping the running value tween first keeps two moves from fighting over the rig.
        iTween.Stop(m_parent, "valueto");

        m_fadeConfig = config;
        m_fadeFromPos = m_trans.position;
        m_fadeFromRot = m_trans.rotation;
        m_fadeEnd = onEnd;

        if (speed > 0) // go move
        {
            iTween.ValueTo(m_parent,
                iTween.Hash("name", "cameara_move",
                    "from", 0,
                    "to", 1,
                    "speed", speed,
                    "easetype", easyType,
                    "onupdate", "SetConfigUpdate",
                    "onupdatetarget", gameObject,
                    "oncomplete", "SetConfigEnd",
                    "oncompletetarget", gameObject));
        }
        else
        {
            // With zero speed the pose is applied at once, and the end callback runs
            // synchronously.
            SetConfigUpdate(1);
            SetConfigEnd();
        }
    }

    /// <summary>
    /// Called by iTween through the onupdate name, so renaming it breaks the tween; a value of 0.5
    /// places the rig halfway between start and target in both position and rotation.
    /// </summary>
    public void SetConfigUpdate(float value) // iTween
    {
        if (m_fadeConfig == null)
            return;

        m_cameraFadePercent = value;
        m_trans.position = Vector3.Lerp(m_fadeFromPos, m_fadeConfig.position, value);
        m_trans.rotation = Quaternion.Slerp(m_fadeFromRot, m_fadeConfig.rotation, value);
    }

    public void SetConfigEnd() // iTween
    {
        if(m_endMoveEndShake)
        {
            m_endMoveEndShake = false;
        }

        // The callback runs after the fade state is reset, so it may start another move.
        m_cameraFadePercent = 0;
        if (m_fadeEnd != null)
        {
            m_fadeEnd();
        }
    }
    #endregion

    #region Camera Handle

    public void SetToDetailConfigInTurnNext(int level, System.Action onEnd, bool immediately = false)
    {
        // Levels start at 1, so level 1 maps to index 0; an out-of-range level only logs a
        // warning, and the callback never runs.
        int ind = level - 1;

        if (ind < 0 || ind >= toc_levels_config.Length)
        {
            Debug.LogWarning("Error Crusader Config set: " + level);
            return;
        }

        m_endMoveEndShake = true;

        CrusaderLevelConfig config = toc_levels_config[ind];

        float speed = immediately ? 0 : toc_to_next_speed;
        SetToConfigInSpeed(config, speed, toc_enter_easetype, onEnd);
    }

    public void SetToDetailConfig(int level, System.Action onEnd, bool immediately = false)
    {
        int ind = level - 1;

        if (ind < 0 || ind >= toc_levels_config.Length)
        {
            Debug.LogWarning("Error Crusader Config set: " + level);
            return;
        }

        CrusaderLevelConfig config = toc_levels_config[ind];
        
        float speed = immediately ? 0 : toc_enter_speed;
        SetToConfigInSpeed(config, speed, toc_enter_easetype, onEnd);
    }

    public void ExitToGlobalConfig(int ind, bool immediately, System.Action onEnd, bool toNext)
    {
        CrusaderLevelConfig config = toc_total_view;

        if (ind >= 0) // special level
        {
            config = toc_level_total_view[ind];
        }

        m_globalViewInd = ind;

        // Zero speed snaps; otherwise toNext picks the next-level speed over the exit speed.
        float speed = immediately ? 0 : (toNext ? toc_to_next_speed : toc_exit_speed);
        SetToConfigInSpeed(config, speed, toc_exit_easetype, onEnd);
    }
    #endregion

    #region Play Camera Shake

    public void ShakeCameraForBegin()
    {
        iTween.Stop(gameObject, "shake");
        iTween.ShakePosition(gameObject, 
            iTween.Hash("name", "cameara_shake", 
                "amount", toc_begin_shake,
                "time" , toc_begin_shake_time,
                "islocal" , true));

        StartCoroutine(PlayShakeSound(toc_begin_shake_sound_delay));
    }

    public void ShakeCameraForReward(Action startCb)
    {
        iTween.Stop(gameObject, "shake");
        iTween.ShakePosition(gameObject,
            iTween.Hash("name", "cameara_shake",
                "amount", toc_reward_shake,
                "time", toc_reward_shake_time,
                "islocal", true));

        StartCoroutine(StartRewardCb(startCb));
        StartCoroutine(PlayShakeSound(toc_reward_shake_sound_delay));
    }

    IEnumerator StartRewardCb(Action cb)
    {
        yield return new WaitForSeconds(toc_reward_camera_start_delay);
        if (cb != null)
        {
            cb();
        }
    }

    IEnumerator PlayShakeSound(float delay)
    {
        yield return new WaitForSeconds(delay);
        SoundMgr.PlayUISound("sfx_battle_bonusroad_camera_shake");
    }
    #endregion
}
