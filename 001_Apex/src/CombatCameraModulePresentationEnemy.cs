/*
 * Slides the camera toward a point in front of a focus transform for a fixed duration, leaving the
 * camera's orientation untouched. SetPresentation records the focus, distance and duration and
 * starts the damped position at the camera's current spot. Each Update then retargets the damper
 * and moves the camera to its value.
 */
using System.Collections.Generic;
using UnityEngine;

public class CombatCameraModulePresentationEnemy : CombatCameraModulePresentationBase
{
    private CameraDampVector3 m_centerTarget = new CameraDampVector3();
    private float m_focusPointDistance = 0.0f;
    private Transform m_focusPoint = null;
    private float m_remainingSeconds = 0.0f;

    public CombatCameraModulePresentationEnemy(Camera camera)
        : base(camera)
    {
        TransitionTime = 0.625f;
    }

    public override void OnActivate()
    {
    }

    public override void OnDeactivate()
    {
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
        m_remainingSeconds -= deltaTime;
        // Retargeted every frame so a moving focus point is followed; the damping time is the
        // module's TransitionTime.
        m_centerTarget.SetTarget(GetTargetPosition(), TransitionTime);
        bool done = m_centerTarget.UpdateValue(deltaTime);
        MyCamera.transform.position = m_centerTarget.GetValue();
    }

    public override bool IsFinished()
    {
        // Finishes once the duration given to SetPresentation has fully counted down.
        return m_remainingSeconds <= 0.0f;
    }

    public override void SetPresentation(float startingdistance, float distance, GameObject focusObj, Transform focusPoint, float focusPointOffset, IList<GameObject> renderObjects, float duration, IAbilityPresentationCallback owner)
    {
        m_focusPointDistance = distance;
        m_focusPoint = focusPoint;
        m_remainingSeconds = duration;
        m_centerTarget.SetCurrent(MyCamera.transform.position);
    }

    protected override Vector3 GetTargetPosition()
    {
        if (m_focusPoint != null)
        {
            // Backs off from the focus point along the camera's own forward, so the focus lands
            // the given distance ahead. With no focus the camera stays where it is.
            return m_focusPoint.position - MyCamera.transform.forward * m_focusPointDistance;
        }
        
        return MyCamera.transform.position;
    }
}
