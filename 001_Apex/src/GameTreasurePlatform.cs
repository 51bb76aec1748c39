/*
 * Turns a treasure platform so that a chosen chest faces forward, and plays chest-opening
 * animations and effects. Awake indexes the chests by id and binds the platform camera's viewport
 * to the UI camera. SetOwner supplies the viewport corners and a callback that runs when a turn
 * finishes. Focus rotates the axis to the chest's degree, either at once or with a 0.6 s linear
 * tween. Open triggers the chest animator, plays an effect, raises onOpenTrigger and, one second
 * later, sets the camera's getclose trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTreasurePlatform : MonoBehaviour {
    public Camera platformCamera;

    [SerializeField] private Transform rotateAxis;
    [SerializeField] private Chest[] chests;

    [SerializeField] private Transform fxAnchor;
    [SerializeField] private string fxWhenOpen;
    [SerializeField] private string fxWhenGrandOpen;

    private Dictionary<string, Chest> m_chests;
    private UIViewport m_viewport;

    private Action m_onfocusEnd;
    private string m_lastOpen;
    private bool m_lastGrand;


    [System.Serializable]
    public class Chest {
        public string id;
        public Animator animator;
        /// <summary>
        /// The Y rotation the axis turns to when this chest is focused.
        /// </summary>
        public float degree;
    }

    protected virtual void Awake() {
        m_viewport = platformCamera.GetComponent<UIViewport>();
        m_viewport.sourceCamera = UICamera.mainCamera;

        m_chests = new Dictionary<string, Chest>();
        foreach (var chest in chests) {
            // A later chest with the same id replaces an earlier one.
            m_chests[chest.id] = chest;
        }

        platformCamera.GetComponent<GameTreasurePlatformCamera>().onGetCloseEnd += HandleGetCloseEnd;
    }

    /// <summary>
    /// Relies on m_viewport having been fetched in Awake.
    /// </summary>
    public void SetOwner(Transform topLeft, Transform bottomRight, Action onFoucsEndMethod) {
        m_viewport.topLeft = topLeft;
        m_viewport.bottomRight = bottomRight;
        m_onfocusEnd = onFoucsEndMethod;
    }



    private void HandleGetCloseEnd() {
    } 

        /// <summary>
        /// Stops any running tween first. Within 1 degree it finishes without turning; for example,
        /// a degree of -10 becomes 350 and, against a current angle of 350, finishes at once.
        /// </summary>
        private void RotateTo(float degree, bool immediately) {
        iTween.Stop(rotateAxis.gameObject);

        float current = rotateAxis.rotation.eulerAngles.y;
        Vector3 target = new Vector3(0, FixClosestDegree(degree, current), 0);

        for (; current < 0; current += 360) ;
        for (; degree < 0; degree += 360) ;

        if (Mathf.Abs(degree - current) < 1) {
            OnTurnDegreeFinish();
            return;
        }
        if (immediately) {
            rotateAxis.rotation = Quaternion.Euler(target);
            OnTurnDegreeFinish();
        }
        else {
            iTween.RotateTo(rotateAxis.gameObject, iTween.Hash(
                "rotation", target,
                "time", 0.6f,
                "oncomplete", "OnTurnDegreeFinish",
                "oncompletetarget", gameObject,
                "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Chooses between degree and its counterpart shifted by 360 (degree - 360 when non-negative,
    /// degree + 360 when negative). For example, degree 300 with current 10 gives a direct gap of
    /// 290 and a wrapped gap of 70, so -60 is returned. Ties return the counterpart.
    /// </summary>
    private float FixClosestDegree(float degree, float current) {
        float result = (degree >= 0) ? (degree - 360) : (360 + degree);

        float currentPositive = current + ((current < 0) ? 360 : 0);
        float degreePositive = degree + ((degree < 0) ? 360 : 0);
        float directInterval = Mathf.Abs(currentPositive - degreePositive);

        float wrappedInterval = Mathf.Abs(currentPositive - result);

        if (wrappedInterval > directInterval) {
            return degree;
        }

        return result;
    }

    /// <summary>
    /// Public so that iTween can call it by name through oncomplete on this object.
    /// </summary>
    public void OnTurnDegreeFinish() {
        if (m_onfocusEnd != null) {
            m_onfocusEnd();
        }
    }



    public void Focus(string id, bool immediately) {
        if (!m_chests.ContainsKey(id)) {
            return;
        }

        RotateTo(m_chests[id].degree, immediately);
    }

    /// <summary>
    /// Unknown ids are ignored, as in Focus. The grand flag chooses which of the two effect names
    /// plays.
    /// </summary>
    public void Open(string id, bool grand) {
        if (!m_chests.ContainsKey(id)) {
            return;
        }

        m_lastOpen = id;
        m_lastGrand = grand;
        m_chests[m_lastOpen].animator.SetTrigger("open");

        string fxToPlay = m_lastGrand ? fxWhenGrandOpen : fxWhenOpen;
        IFXInstance fxInstance = FXMgr.PlayFX(fxToPlay, fxAnchor.position, fxAnchor.rotation);

        if (onOpenTrigger != null) {
            onOpenTrigger();
        }
        Coroutine startClose = StartCoroutine(StartCloseCamera(1f));
    }

    public event Action onOpenTrigger = delegate { };

    /// <summary>
    /// The delay is in seconds before the camera trigger is set.
    /// </summary>
    private IEnumerator StartCloseCamera(float delay) {
        yield return new WaitForSeconds(delay);
        //platCamera can be null here, if the panel is not shown the platform camera won't be created. 
        if (platformCamera != null) {
            platformCamera.GetComponent<Animator>().SetTrigger("getclose");
        }
    }
}
