/*
 * Flies the camera along a named camera path, then lets the player pan once they start dragging.
 * BeginWalk loads the path, binds it to a helper object made in the constructor, can move its last
 * control point, and starts playback. Update copies the helper's rotation, and also its position
 * until the first pan. That first pan switches to a damped ground look-at point that keeps the
 * helper's height and pitch, fires the almost-done callback early and speeds the path up.
 * ReleasePath undoes the control point change and the event hooks.
 */
using System;
using UnityEngine;

public class CombatCameraModuleWalk : CombatCameraModuleBase
{
    private bool m_done;

    private CameraPathAnimator m_animation;

    private System.Action m_walkEndCallback;
    private System.Action m_walkCloseCallback;
    private GameObject m_animObject;

    private CameraDampVector3 m_centerTarget = new CameraDampVector3();

    private bool m_hasBegunWalk;
    private bool m_hasPerformedEarlyCallback;
    private CameraPathControlPoint m_controlPoint;

    private Vector3 m_originalEndPointLocation = Vector3.zero;
    public CombatCameraModuleWalk(Camera camera) : base(camera)
    {
        TransitionTime = 1.0f;
        // Helper object that the path animator moves; the camera copies its pose in each Update.
        m_animObject = new GameObject(j.StringTable.Get(43746));
        m_animObject.transform.parent = camera.transform.parent;
    }


    public bool BeginWalk(string inName, Vector3 overideEndPoint, bool ignoreEndData, System.Action onWalkEnd, System.Action onWalkAlmostDone)
    {
        // Drops any earlier path first, so its hooks and moved control point are undone before the
        // new one is set up.
        ReleasePath();

        CameraDeployInfo deployInfo = CombatMgr.Instance.CameraSettings.GetDeployInfo();
        MyCamera.fieldOfView = deployInfo.FOV;

        //load animation
        m_animation = CameraPathMgr.Instance.GetAnimPath(inName);
        if (m_animation == null)
        {
            Debug.LogError(j.StringTable.Get(43688) + inName + j.StringTable.Get(43741));
            // For a missing path nothing is hooked and false is returned, though the FOV has
            // already been changed.
            return false;
        }

        m_animation.gameObject.SetActive(true);
        m_walkEndCallback = onWalkEnd;
        m_walkCloseCallback = onWalkAlmostDone;

        m_animation.animationObject = m_animObject.transform;
        m_animation.Seek(0.0f);

        // These hooks are removed again in ReleasePath, which also runs at the start of the next
        // BeginWalk.
        m_animation.AnimationFinishedEvent += RelinquishCameraWheel;
        m_animation.AnimationCustomEvent += OnCustomEvent;
        m_animation.pathSpeed = deployInfo.FlyOverSpeed;

        // Unless ignoreEndData is set, the path is made to end at overideEndPoint.
        if (!ignoreEndData)
        {
            m_controlPoint = m_animation.cameraPath.GetPoint(m_animation.cameraPath.numberOfPoints);
            if (m_controlPoint != null)
            {
                // The original position is kept so ReleasePath can put the shared path back.
                m_originalEndPointLocation = m_controlPoint.worldPosition;
                m_controlPoint.worldPosition = overideEndPoint;
            }
        }

        m_hasPerformedEarlyCallback = false;
        m_hasBegunWalk = false;

        m_animation.Play();

        return true;
    }

    private void InvokeEarly()
    {
        // Runs once per walk. The almost-done callback fires if Update has not already fired it,
        // the path speeds up threefold, and taps are turned off.
        if (!m_hasPerformedEarlyCallback)
        {
            m_hasPerformedEarlyCallback = true;

            if (m_walkCloseCallback != null)
            {
                m_walkCloseCallback();
                m_walkCloseCallback = null;
            }

            if (m_animation != null)
            {
                m_animation.pathSpeed *= 3.0f;
            }

            CombatCameraControl.Instance.TapEnabled = false;
        }
    }

    private void FinishWalk()
    {
        RelinquishCameraWheel();
    }
    /// <summary>
    /// Bound to the path's finish event. It clears the path and runs the end callback at most once.
    /// </summary>
    private void RelinquishCameraWheel()
    {
        ReleasePath();

        if (m_walkEndCallback != null)
        {
            m_walkEndCallback();
            m_walkEndCallback = null;
        }
    }

    private void ReleasePath()
    {
        // With no path loaded only the control point reference is dropped, so repeated calls do
        // nothing further.
        if (m_animation == null)
        {
            m_controlPoint = null;
            return;
        }

        if (m_controlPoint != null)
        {
            m_controlPoint.worldPosition = m_originalEndPointLocation;
            m_controlPoint = null;
        }

        m_animation.AnimationFinishedEvent -= RelinquishCameraWheel;
        m_animation.AnimationCustomEvent -= OnCustomEvent;

        m_animation = null;
    }

    private void OnCustomEvent(string paramName)
    {
    }
    public void SetBounds(Rect targetBounds)
    {
        m_centerTarget.SetLimit(targetBounds);
    }

    public void SetComplete()
    {
        m_done = true;
    }

    public override void OnActivate()
    {
        m_done = false;
        CombatCameraControl.Instance.TapEnabled = true;
    }

    public override void OnDeactivate()
    {
        m_done = false;
        CombatCameraControl.Instance.TapEnabled = false;
    }

    public override void PanCamera(Vector2 movement)
    {
        // The first pan leaves path-driven positioning: it finds the ground point the camera looks
        // at and makes that the damped look-at point.
        if (!m_hasBegunWalk)
        {
            // Create a virtual plane that is parallel to the padding box and goes through center of the camera.
            // Raytrace to that plane based on the offset.
            float angleCam2Plane = MyCamera.transform.rotation.eulerAngles.x * Mathf.Deg2Rad;
            float camHeight = MyCamera.transform.position.y;
            // Gets the ground distance to the looked-at point from camera height and pitch. A
            // camera 20 up at a 45° pitch gives 20.
            float camPlaneDistance = camHeight / Mathf.Tan(angleCam2Plane);


            Vector3 hitPoint = MyCamera.transform.position;
            float rayOnPlane = OUtility.SampleTerrainHeight(MyCamera.transform.position, true, true);
            hitPoint.y = rayOnPlane;

            Vector3 cameraGround = Quaternion.AngleAxis(MyCamera.transform.rotation.eulerAngles.y, Vector3.up) * Vector3.forward;

            Vector3 finalPoint = hitPoint + cameraGround * camPlaneDistance;

            m_centerTarget.SetCurrent(finalPoint);

            m_hasBegunWalk = true;

            InvokeEarly();
        }

        if (m_hasBegunWalk)
        {
            // Pan speed grows with height in whole steps of 20. At y 45 the input is doubled;
            // below 20 it is left as is.
            int levelSize = (int)(MyCamera.transform.position.y / 20.0f);

            if (levelSize > 0)
            {
                movement *= levelSize;
            }
            //remove skew from camera
            float angleCamHeading = MyCamera.transform.rotation.eulerAngles.y;
            Vector3 camDirection = Quaternion.AngleAxis(angleCamHeading, Vector3.up) * Vector3.forward;
            Vector3 forwardVector = Quaternion.LookRotation(camDirection) * new Vector3(movement.x, 0, movement.y);

            m_centerTarget.AddTarget(forwardVector, CameraDampBase.DampSpeed.Fast);
        }
    }
    public override void OnTap()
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
        // Past the path's halfway percentage the almost-done callback fires and is cleared, so
        // InvokeEarly will not fire it again.
        if (m_walkCloseCallback != null)
        {
            if (m_animation != null)
            {
                if (m_animation.percentage > 0.5f)
                {
                    m_walkCloseCallback();
                    m_walkCloseCallback = null;
                }
            }
        }

        MyCamera.transform.rotation = m_animObject.transform.rotation;
        if (m_hasBegunWalk)
        {
            m_centerTarget.UpdateValue(deltaTime);
            Vector3 centerPoint = m_centerTarget.GetValue();

            // After the first pan the camera keeps the helper's height and pitch but sits behind
            // the damped look-at point along its heading.
            float dist2D = m_animObject.transform.position.y / Mathf.Tan(m_animObject.transform.rotation.eulerAngles.x * Mathf.Deg2Rad);
            float height = m_animObject.transform.position.y;

            Vector3 direction = Quaternion.AngleAxis(MyCamera.transform.rotation.eulerAngles.y, Vector3.up) * Vector3.forward;
            Vector3 resultTargetPoint = centerPoint - direction * dist2D;
            resultTargetPoint.y = height;

            MyCamera.transform.position = resultTargetPoint;
        }
        else
        {
            MyCamera.transform.position = m_animObject.transform.position;
        }
    }
    public override bool IsFinished()
    {
        return m_done;
    }
}
