/*
 * Runs the hero ability close-up. SetPresentation captures the camera's current look-at point and
 * works out an offset, an orbit direction and timings from where the camera sits relative to the
 * hero. Update then eases the camera toward the focus point while zooming from the starting to the
 * target distance, orbiting 45° in yaw and tilting 8°, all through three SmoothDamp ratios. When
 * the presentation duration runs out it hands the camera to a CombatCameraModuleTransition and
 * drives that instead. OnDeactivate restores camera settings and object layers and tells the
 * owner.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CombatCameraModulePresentationHero : CombatCameraModulePresentationBase
{
    private IAbilityPresentationCallback m_presentationOwner = null;

    //0. store camera original culling mask and setting
    private int m_cullingMask;
    private CameraClearFlags m_cameraClearFlags = CameraClearFlags.Nothing;
    private Color m_backColor = Color.black;
    private Vector3 m_startPos = Vector3.zero;
    private Vector3 m_focusTarPos = Vector3.zero;

    private bool m_isCameraPlaced = false;
    private float m_timeToAdjust;

    private bool m_isPresenting = true;
    private bool m_isTransitionDone;
    private CombatCameraModuleTransition m_nextCameraModelTransition;
    private float m_fovInput;
    private float m_adjustCameraTime = 1.0f;

    private int m_hideLayers;
    private List<int> m_storeOriLayerGmos = new List<int>();
    private IList<GameObject> m_presentationRenderObjs;

    private float m_targetDistance;
    private float m_startingDistance;
    private float m_distance;
    private Transform m_focusPoint;
    private GameObject m_presentationHeroGo;
    private float m_focusPointOffset;

    float m_distanceRatio;
    float m_rotXAngleRatio;
    float m_rotAngleRatio;

    float m_distanceDampV;
    float m_rotAngleRatioXDampV;
    float m_rotAngleRatioDampV;

    float m_distanceRatioInterval = 1;
    float m_rotAngleRatioXInterval = 1;
    float m_rotAngleRatioInterval = 1;

    private Vector3 m_targetLoc = Vector3.zero;
    private Vector3 m_startLoc = Vector3.zero;

    private float m_rotateAngle;
    private float m_rotateProgress;
    private float m_totalAngleIn;
    private float m_totalAngleOut;

    public CombatCameraModulePresentationHero(Camera camera) : base(camera)
    {
        TransitionTime = 1.0f;
        // Bit mask holding only the single named layer.
        m_hideLayers = 1 << LayerMask.NameToLayer(j.StringTable.Get(43421));
    }

    public override void OnDeactivate()
    {
        MyCamera.cullingMask = m_cullingMask;
        MyCamera.clearFlags = m_cameraClearFlags;
        MyCamera.backgroundColor = m_backColor;
        // Layers are restored by index, so the stored list has to match the render objects one for
        // one. On a mismatch nothing is restored and neither list is cleared.
        if (m_presentationRenderObjs.Count != m_storeOriLayerGmos.Count)
        {
            Debug.LogError(j.StringTable.Get(43460));
        }
        else
        {
            for (int i = 0; i < m_presentationRenderObjs.Count; ++i)
            {
                // Destroyed or missing objects are skipped with a warning, so the rest still get
                // their layers back.
                if (m_presentationRenderObjs[i] == null)
                {
                    Debug.LogWarning(j.StringTable.Get(43587));
                    continue;
                }

                NGUITools.SetLayer(m_presentationRenderObjs[i], m_storeOriLayerGmos[i]);
            }
            m_presentationRenderObjs.Clear();
            m_storeOriLayerGmos.Clear();
        }

        //Notify the owner of this presentation that we're done (so it can update the event queue).
        if (m_presentationOwner != null)
        {
            // Called on every deactivation, whether or not the layers were restored.
            m_presentationOwner.IAPC_OnCameraControlDone();
        }
    }

    public override void PanCamera(Vector2 movement)
    {
    }

    public override void ZoomCamera(float distance)
    {
    }

    public override void Rotate(float angle)
    {
    }

    public override void Update(float deltaTime)
    {
        m_timeToAdjust -= deltaTime;
        // Phase one runs until the duration from SetPresentation is spent. After that the else
        // branch drives the follow-up transition.
        if (!m_isCameraPlaced && !m_isTransitionDone)
        {
            // Each ratio eases from 0 toward 1 with smooth times of 0.25, 0.5 and 0.5 seconds set
            // in SetPresentation, and each one mixes its own part of the motion.
            m_distanceRatio = Mathf.SmoothDamp(m_distanceRatio, 1.0f, ref m_distanceDampV, m_distanceRatioInterval);
            m_rotXAngleRatio = Mathf.SmoothDamp(m_rotXAngleRatio, 1.0f, ref m_rotAngleRatioXDampV, m_rotAngleRatioXInterval);
            m_rotAngleRatio = Mathf.SmoothDamp(m_rotAngleRatio, 1.0f, ref m_rotAngleRatioDampV, m_rotAngleRatioInterval);

            // Moves the pivot from the first look-at point toward the offset focus point. The
            // focus is re-read each frame, so a moving hero is followed.
            m_startLoc = Vector3.Lerp(m_targetLoc, GetTargetLoc(),  m_distanceRatio);

            m_distance = Mathf.Lerp(m_startingDistance, m_targetDistance, m_rotXAngleRatio);
            // Position is rebuilt from the pivot each frame, but orientation carries over on the
            // transform. The orbit steps below therefore apply only the change since the last
            // frame: if progress goes from 10° to 13°, the camera turns a further -3° about the
            // vertical.
            MyCamera.transform.position = m_startLoc - MyCamera.transform.forward * m_distance;

            float prvAngleRotY = m_rotateProgress;
            m_rotateProgress = Mathf.Lerp(0, m_totalAngleIn, m_rotAngleRatio);
            MyCamera.transform.RotateAround(m_startLoc, Vector3.up, -(m_rotateProgress - prvAngleRotY));

            float prvAngleRotX = m_rotateAngle;
            m_rotateAngle = Mathf.Lerp(0, m_totalAngleOut, m_rotAngleRatio);
            // Tilts about the camera's current right axis by the change toward m_totalAngleOut,
            // sharing the yaw's ratio.
            MyCamera.transform.RotateAround(m_startLoc, MyCamera.transform.right, -(m_rotateAngle - prvAngleRotX));

            if (m_timeToAdjust <= 0.0f)
            {
                //setup next transit part, transition to next stage in camera's section
                m_nextCameraModelTransition = new CombatCameraModuleTransition(MyCamera);
                // Built once, from the camera as it stands at this moment, since SetTransition
                // captures its start pose from MyCamera.
                m_nextCameraModelTransition.SetTransition(m_startPos, m_focusTarPos, m_fovInput, m_adjustCameraTime);
                m_isCameraPlaced = true;
            }
        }
        else
        {
            m_nextCameraModelTransition.Update(deltaTime);

            if (m_nextCameraModelTransition.IsFinished())
            {
                m_isTransitionDone = true;
            }
        }
    }
    public override bool IsFinished()
    {
        // Needs both the owner's FinishPresentation call and the end of the follow-up transition.
        return !m_isPresenting && m_isTransitionDone;
    }

    public override void SetPresentation(float startingDistance, float targetDistance, GameObject focusObj, Transform focusPoint, float focusPointOffset, IList<GameObject> renderObjects, float duration, IAbilityPresentationCallback owner)
    {
        m_presentationOwner = owner;
        m_focusPoint = focusPoint;
        m_presentationHeroGo = focusObj;
        if (m_focusPoint == null)
        {
            // Without an explicit focus point the hero object's own transform is used, so focusObj
            // has to be non-null here.
            m_focusPoint = m_presentationHeroGo.transform;
        }
        // Keeps the offset at no less than k_minOffset.
        if (focusPointOffset > AbilityDataFXPack.k_minOffset)
        {
            m_focusPointOffset = focusPointOffset;
        }
        else
        {
            m_focusPointOffset = AbilityDataFXPack.k_minOffset;
        }
        m_timeToAdjust = duration;
        m_isPresenting = true;
        m_isTransitionDone = false;
        m_presentationRenderObjs = renderObjects;
        m_storeOriLayerGmos.Clear();

        // Per-presentation motion setup: orbit 45° in yaw and 8° in pitch, with every ratio and
        // SmoothDamp velocity reset to zero so a new presentation starts from rest.
        m_totalAngleIn = 45.0f;
        m_totalAngleOut = 8.0f;
        m_rotateProgress = 0.0f;
        m_rotateAngle = 0.0f;
        m_distanceRatio = 0.0f;
        m_distanceDampV = 0.0f;
        m_rotXAngleRatio = 0.0f;
        m_rotAngleRatioXDampV = 0.0f;
        m_rotAngleRatio = 0.0f;
        m_rotAngleRatioDampV = 0.0f;
        m_distanceRatioInterval = 0.25f;
        m_rotAngleRatioXInterval = 0.5f;
        m_rotAngleRatioInterval = 0.5f;
        m_adjustCameraTime = 0.5f;

        m_startingDistance = startingDistance;
        m_targetDistance = targetDistance;
        m_distance = m_startingDistance;
        // The pivot starts at the point the camera currently looks at, m_startingDistance ahead of
        // it.
        m_targetLoc = MyCamera.transform.position + MyCamera.transform.forward * m_startingDistance;
        m_startLoc = m_targetLoc;

        //check if focus object on left or right of the camera
        Vector3 vTarget = m_presentationHeroGo.transform.InverseTransformPoint(MyCamera.transform.position);
        if (vTarget.x < 0)
        {
            m_focusPointOffset = -m_focusPointOffset;
        }

        //***how we compute camera rotate angle
        //1. The relative position of the camera and hero
        Vector3 vectorCamPointsHead = MyCamera.transform.forward;
        Vector3 vectorHeroPointsForward = m_presentationHeroGo.transform.forward;
        vectorCamPointsHead.y = 0;
        Vector3 normVecCamPointsHead = Vector3.Normalize(vectorCamPointsHead);
        vectorHeroPointsForward.y = 0;
        Vector3 normVecHeroPointsForward = Vector3.Normalize(vectorHeroPointsForward);
        Vector3 crossAngle = Vector3.Cross(normVecCamPointsHead, normVecHeroPointsForward);
        // With both headings flattened and normalized, the cross product's length is the sine of
        // the angle between them, and it scales the offset. An offset of 2 stays 2 at 90°, becomes
        // 1 at 30°, and drops to 0 when the headings are the same or opposite.
        float magnitude = Mathf.Abs(crossAngle.magnitude);

        //2. The absolute rotate angle
        //compute offset for camera movement
        m_focusPointOffset = m_focusPointOffset * (magnitude);

        //compute target angle for pan up, cause there might have rotation during pan left and right.
        Vector3 targetCamAngle = MyCamera.transform.forward;
        // Yaws the camera heading by 20° and flattens it. The sign of the up component of its
        // cross product with the hero's flattened forward decides which way the 45° orbit turns.
        targetCamAngle = Quaternion.AngleAxis(-20.0f, Vector3.up) * targetCamAngle;
        targetCamAngle.y = 0;
        Vector3 normTargetCamAngle = Vector3.Normalize(targetCamAngle);

        crossAngle = Vector3.Cross(targetCamAngle, vectorHeroPointsForward);
        float targetGroundAngle = Vector3.Dot(crossAngle, Vector3.up);
        if (targetGroundAngle < 0)
        {
            m_totalAngleIn = -m_totalAngleIn;
        }
    }

    private Vector3 GetTargetLoc()
    {
        // The side offset runs along the friendly team's march direction, scaled by the signed,
        // sine-scaled offset.
        return m_focusPoint.position + CombatMgr.Instance.GetMarchDirection(Team.TEAM_FRIEND) * m_focusPointOffset;
    }
    public override void FinishPresentation()
    {
        m_isPresenting = false;
    }
}
