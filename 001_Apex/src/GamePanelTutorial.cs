/*
 * Drives the tutorial overlay: an operation mask with an arrow and tap callbacks, tutorial text,
 * helper visuals spawned under arrowRoot, and a full-screen colour fade. The mask can be hidden at
 * once or after a delay. In the delayed case it stays up at zero size for one second before a
 * coroutine hides it, and any later enable or disable cancels that coroutine. The fade is a
 * four-state machine. ScreenFadeIn is accepted only from None and ScreenFadeOut only from In, and
 * each tween completion is deferred with Invoke before the state advances and the callback runs.
 * The nested tween moves a reminder rectangle between two bounds while keeping its four corner
 * children inside the viewport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GamePanelTutorial : MonoBehaviour
{
    const float DISABLE_DELAY_FUNCTION_TIME = 1;  // 禁用遮罩的延迟时间

    // base
    public UIOperationMask opMask;
    public UITutorialText text;

    public GameObject arrowPrefab;
    public GameObject fingerPrefab;
    public GameObject tapEffectPrefab;
    public GameObject remindPrefab;
    public GameObject deployDragTarget;
    public GameObject arrowRoot;                // 箭头容器
    public GameObject fullScreenHolder;         // 全屏占位
    public UITutorialSlideShowMgr slideShow;    // 剧情对白面板
    public UISprite screenFade;                 // 黑屏淡入淡出

    // Screen fade
    enum ScreenFadeState
    {
        None,
        FadingIn,
        In,
        FadingOut
    }
    /// <summary>
    /// Pending delayed mask hide; null when none is running.
    /// </summary>
    Coroutine m_delayDisableMask;
    TweenAlpha m_screenFadeTweener;
    /// <summary>
    /// Callback of the fade that is running; each accepted fade call replaces it.
    /// </summary>
    Action m_screenFadeFinishedCallback;
    ScreenFadeState m_screenFadeState;

    /// <summary>
    /// Both events start as an empty delegate so invoking them needs no null check; assigning a
    /// fresh empty lambda drops every handler.
    /// </summary>
    event Action onMaskTap = () => { };
    event Action onTutorialTextTap = () => { };
    void Awake()
    {
        DisableOpMask(true);
        HideText();
    }
    void HandleMaskTap()
    {
        onMaskTap();
    }

    void HandleTutorialTextTap()
    {
        onTutorialTextTap();
    }

    /// <summary>
    /// Null clears all text-tap handlers; a non-null handler is added to those already registered,
    /// so repeated calls accumulate.
    /// </summary>
    public void SetTextTapHandler(Action handler)
    {
        if (handler == null)
            onTutorialTextTap = () => { };
        else
            onTutorialTextTap += handler;
    }

    /// <summary>
    /// 调整遮罩区域的位置
    /// </summary>
    public void SetOpMaskPos(Vector3 pos)
    {
        if (opMask != null)
            opMask.SetPosition(pos);
    }

    public TypewriterEffect LastTypewriter
    {
        get
        {
            if (text == null)
                return null;
            return text.lastTypewriter;
        }
    }

    public bool IsOpMasked
    {
        get
        {
            return opMask != null && opMask.gameObject.activeInHierarchy;
        }
    }

    /// <summary>
    /// Cancels a pending delayed hide first, so a mask enabled during the one-second delay stays
    /// up. Tap handlers add to existing ones, and only DisableOpMask clears them.
    /// </summary>
    public void EnableOpMask(Vector3 pos, Vector2 size, UITutorialArrow.ArrowType arrow, Action maskTapHandler)
    {
        CancelDelayDisableMask();
        if (opMask == null)
            return;

        NGUITools.SetActive(opMask.gameObject, true);
        opMask.SetPosition(pos);
        opMask.SetArrow(arrow);
        opMask.SetSize(size);
        if (maskTapHandler != null)
            onMaskTap += maskTapHandler;
    }

    /// <summary>
    /// 将遮罩绑定到指定3D物体上(随其移动)
    /// </summary>
    public void OpMaskFollow(GameObject obj3d)
    {
        if (opMask == null || opMask.root == null)
            return;

        // A null target detaches the mask by removing its follow component.
        if (obj3d == null)
        {
            var followTarget = opMask.root.GetComponent<UIFollowTarget>();
            if (followTarget != null)
                Destroy(followTarget);
            return;
        }

        var followTarget2 = NGUITools.AddMissingComponent<UIFollowTarget>(opMask.root.gameObject);
        // Keeps following while the target is off screen, and the component is not destroyed along
        // with the target.
        followTarget2.disableIfInvisible = false;
        followTarget2.destroyWithTarget = false;
        followTarget2.target = obj3d.transform;
    }

    void CancelDelayDisableMask()
    {
        if (m_delayDisableMask != null)
        {
            StopCoroutine(m_delayDisableMask);
            m_delayDisableMask = null;
        }
    }

    public void DisableOpMask(bool immediately = false)
    {
        if (opMask == null)
            return;
        CancelDelayDisableMask();
        if (immediately)
        {
            NGUITools.SetActive(opMask.gameObject, false);
            onMaskTap = () => { };
        }
        else
        {
            // Handlers are cleared before re-enabling, so taps during the delay do nothing while
            // the zero-size mask with no arrow waits for DelayDisableMask to hide it.
            onMaskTap = () => { };
            EnableOpMask(Vector3.zero, Vector2.zero, UITutorialArrow.ArrowType.None, null);
            m_delayDisableMask = StartCoroutine(DelayDisableMask());
        }
    }

    IEnumerator DelayDisableMask()
    {
        yield return new WaitForSeconds(DISABLE_DELAY_FUNCTION_TIME);
        DisableOpMask(true);
    }

    public void ShowText(string content, UITutorialText.Position pos, UITutorialText.Style style, string tip, string portrait, float rotateAngle)
    {
        if (text == null)
            return;
        NGUITools.SetActive(this.text.gameObject, true);
        text.SetInfo(content, pos, style, tip, portrait, rotateAngle);
    }

    public void HideText()
    {
        if (text == null)
            return;
        NGUITools.SetActive(this.text.gameObject, false);
    }

    public Bounds GetFullScreenBounds()
    {
        return UIUtility.GetBounds(fullScreenHolder.transform, 1.0f);
    }

    /// <summary>
    /// 创建拖拽光环物体  (目前的需求只拖拽部署卡牌)
    /// </summary>
    public GameObject CreateDeployTarget()
    {
        if (deployDragTarget == null || arrowRoot == null)
            return null;

        return NGUITools.AddChild(arrowRoot, deployDragTarget);
    }

    /// <summary>
    /// create a rect ( scale from small to big )
    /// </summary>
    public GameObject CreateRemind(Bounds from, Bounds to)
    {
        if (remindPrefab == null || arrowRoot == null)
            return null;

        var go = NGUITools.AddChild(arrowRoot, remindPrefab);
        // Parks the reminder far off screen until the tween's first update sets its local
        // position.
        go.transform.position = Vector3.one * 10000;

        var tween = go.AddComponent<GameTutorialRemindTween>();
        tween.from = from;
        tween.to = to;
        tween.mySprite = go.GetComponent<UIWidget>();
        tween.StartTween();
        return go;
    }

    public UITutorialArrow CreateArrow(Vector3 pos, UITutorialArrow.ArrowType type, float offset)
    {
        if (arrowPrefab == null || arrowRoot == null)
            return null;

        var go = NGUITools.AddChild(arrowRoot, arrowPrefab);
        var arrow = go.GetComponent<UITutorialArrow>();
        if (arrow == null)
        {
            DestroyImmediate(go);
            return null;
        }

        arrow.SetInfo(pos, type, offset);
        return arrow;
    }

    public UITutorialFinger CreateFinger()
    {
        if (arrowPrefab == null)
            return null;

        var go = NGUITools.AddChild(arrowRoot, fingerPrefab);
        var finger = go.GetComponent<UITutorialFinger>();
        if (finger == null)
        {
            DestroyImmediate(go);
            return null;
        }
        return finger;
    }

    public GameObject CreateTapEffect()
    {
        if (tapEffectPrefab == null)
            return null;

        var go = NGUITools.AddChild(arrowRoot, tapEffectPrefab);

        return go;
    }

    /// <summary>
    /// 从透明到黑屏
    /// </summary>
    public bool ScreenFadeIn(float duration, Color color, Action finishedCallback)
    {
        if (this.screenFade == null)
            return false;

        if (m_screenFadeState != ScreenFadeState.None)
        {
            Debug.LogWarning("Bad state for ScreenFadeInBlack: " + m_screenFadeState);
            return false;
        }

        screenFade.color = color;
        NGUITools.SetActive(this.screenFade.gameObject, true);
        screenFade.alpha = 0;
        m_screenFadeTweener = TweenAlpha.Begin(this.screenFade.gameObject, duration, 1.0f);
        m_screenFadeTweener.SetOnFinished(HandleOnScreenFadeInBlackFinished);
        m_screenFadeFinishedCallback = finishedCallback;
        m_screenFadeState = ScreenFadeState.FadingIn;
        return true;
    }

    // 黑屏自动渐变效果完成(优化移除调Update)
    void HandleOnScreenFadeInBlackFinished()
    {
        // The zero-delay Invoke runs completion outside the tweener's finish callback, and
        // AbortScreenFade can cancel this pending call by its name.
        Invoke("InvokedScreenFadeInBlackFinished", 0);
    }

    void InvokedScreenFadeInBlackFinished()
    {
        m_screenFadeState = ScreenFadeState.In;
        if (m_screenFadeFinishedCallback != null)
            m_screenFadeFinishedCallback();
    }

    /// <summary>
    /// 拿黑屏替换的动画帮助prefab 逐渐过渡到透明状态
    /// </summary>
    public bool ScreenFadeOut(float duration, Action finishedCallback)
    {
        if (this.screenFade == null)
            return false;

        if (m_screenFadeState != ScreenFadeState.In)
        {
            Debug.LogWarning("Bad state for ScreenFadeOutBlack: " + m_screenFadeState);
            return false;
        }

        NGUITools.SetActive(this.screenFade.gameObject, true);
        m_screenFadeTweener = TweenAlpha.Begin(this.screenFade.gameObject, duration, 0.0f);
        m_screenFadeTweener.SetOnFinished(HandleOnScreenFadeOutBlackFinished);

        m_screenFadeFinishedCallback = finishedCallback;
        m_screenFadeState = ScreenFadeState.FadingOut;
        return true;
    }

    /// <summary>
    /// 终止当前黑屏的淡入淡出动作
    /// </summary>
    public bool AbortScreenFade()
    {
        if (this.screenFade == null)
            return false;

        this.CancelInvoke("InvokedScreenFadeInBlackFinished");
        this.CancelInvoke("InvokedScreenFadeOutBlackFinished");
        m_screenFadeState = ScreenFadeState.None;
        if (m_screenFadeTweener != null)
            DestroyImmediate(m_screenFadeTweener);
        NGUITools.SetActive(this.screenFade.gameObject, false);
        return true;
    }

    void HandleOnScreenFadeOutBlackFinished()
    {
        Invoke("InvokedScreenFadeOutBlackFinished", 0);
    }

    void InvokedScreenFadeOutBlackFinished()
    {
        m_screenFadeState = ScreenFadeState.None;
        NGUITools.SetActive(this.screenFade.gameObject, false);
        if (m_screenFadeFinishedCallback != null)
            m_screenFadeFinishedCallback();
    }

    /// <summary>
    /// Over 0.7 seconds it moves the widget's local position from from.center to to.center with an
    /// ease-out and resizes it linearly. Meanwhile each frame places the children named 1 to 4 at
    /// their targets' positions, clamped into the camera viewport.
    /// </summary>
    public class GameTutorialRemindTween : MonoBehaviour, IDisableObfuscation
    {
        public Bounds from;
        public Bounds to;
        public UIWidget mySprite;

        Dictionary<Transform, Transform> m_dict;
        /// <summary>
        /// Frame countdown for corner updates: int.MaxValue while tweening, 10 at completion so the
        /// corners settle for ten more frames, and 0 stops them.
        /// </summary>
        int isUpdate = 0;

        Camera uiCamera;
        void OnDestroy()
        {
            // Stops the iTween value tweens running on this object when it is destroyed.
            iTween.Stop(this.gameObject);
        }

        public void StartTween()
        {
            try
            {
                m_dict = new Dictionary<Transform, Transform>();
                // Each corner child "1" to "4" maps to a sibling with the " (1)" suffix; a missing
                // corner child gives a null key, which throws and ends setup before any tween
                // starts.
                for (int i = 1; i <= 4; i++)
                {
                    Transform t = this.transform.FindChild(i.ToString());
                    Transform target = this.transform.FindChild(i.ToString() + " (1)");
                    m_dict[t] = target;
                }
            }
            catch (System.Exception err)
            {
                Debug.Log("Remind UI init fail : " + err.Message);
                return;
            }
            uiCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);
            float time = 0.7f;
            iTween.ValueTo(this.gameObject, iTween.Hash(
                "from", 0,
                "to", 1,
                "time", time,
                "onupdate", "RemindUpdate",
                "oncomplete", "RemindComplete",
                "easetype", iTween.EaseType.easeOutQuad
                ));
            iTween.ValueTo(this.gameObject, iTween.Hash(
                "from", 0,
                "to", 1,
                "time", time,
                "onupdate", "RemindUpdateSize",
                "easetype", iTween.EaseType.linear
                ));
            isUpdate = int.MaxValue;
        }

        void Update()
        {
            if (isUpdate < 1)
                return;
            isUpdate--;
            UpdateInnerPos();
        }

        void RemindUpdateSize(float value)
        {
            // Width and height never drop below 100; e.g. a height going from 40 to 300 gives 170
            // at value 0.5, and 66 at value 0.1, which is clamped to 100.
            mySprite.height = (int)Mathf.Clamp(Mathf.Lerp(from.size.y, to.size.y, value), 100, int.MaxValue);
            mySprite.width = (int)Mathf.Clamp(Mathf.Lerp(from.size.x, to.size.x, value), 100, int.MaxValue);
        }

        void RemindUpdate(float value)
        {
            this.transform.localPosition = Vector3.Lerp(from.center, to.center, value);
            isUpdate = int.MaxValue;
        }

        void UpdateInnerPos()
        {
            foreach (var t in m_dict.Keys)
            {
                var target = m_dict[t];
                Vector3 viewport = uiCamera.WorldToViewportPoint(target.position);
                // The round trip through viewport space clamps x and y to 0..1, so a target at
                // viewport x 1.2 places the corner at x 1 while z keeps its depth.
                t.position = uiCamera.ViewportToWorldPoint(FixPos(viewport));
            }
        }

        Vector3 FixPos(Vector3 pos)
        {
            return new Vector3(Mathf.Clamp(pos.x, 0, 1), Mathf.Clamp(pos.y, 0, 1), pos.z);
        }

        /// <summary>
        /// 动画结束
        /// </summary>
        void RemindComplete()
        {
            isUpdate = 10;
            TweenAlpha ta = this.GetComponent<TweenAlpha>();
            if (ta == null)
                return;
            // Completion hands off to an optional TweenAlpha on the same object.
            ta.enabled = true;
        }
    }
}
